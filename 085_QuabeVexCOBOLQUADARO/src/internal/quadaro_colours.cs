/*
 * Keeps a nine-entry colour table, a colour mode byte and a setup flag in one 4072-byte working
 * block, and offers callable entry points that select a colour scheme, look up colours by name and
 * send table colours on. Every callable entry point enters the run unit, allocates 272 bytes of
 * local storage, calls the once-only block initialisation, copies its arguments into a fresh
 * per-call struct, runs one perform routine and returns that routine's _MF_RETTEMP. The scheme
 * selectors store a string in _QUADARO_COLOURS_BASE and clear the setup flag. The next dy() call
 * then redoes setup, marks it done and stores a procedure pointer to quadaro_cbl_setcol or
 * quadaro_col_nocol, chosen by the mode byte.
 */
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649
#pragma warning disable 517
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.RuntimeServices;
    using CallableAttribute = QuabeVex.COBOL.Info.CallableAttribute;
    using CharsetAttribute = QuabeVex.COBOL.Info.CharsetAttribute;
    using QuabeVex.COBOL.Info;

    [Charset("ASCII")]
    [Callable]
    [Settings(unchecked((int) 0x0000C003), unchecked((int) 0x00001C04), unchecked((int) 0x00000000))]
    public partial class quadaro_colours : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// The code tested by the isXxxCode predicates. The token parser sets it back to 0 before
        /// each token, so between tokens only isResetCode and isValidAnsiCode hold for it.
        /// </summary>
        private ushort ansiCode;
        private uint colourWork1;
        private uint colourWork2;
        private uint colourWork3;
        private uint colourWork4;
        private uint colourWork5;
        private uint colourWork6;
        private uint colourWork7;
        /// <summary>
        /// firstDefaultIndex and secondDefaultIndex are 1-based table entry numbers that
        /// quadaro_cbl_setcol applies, in that order, for colour 0. Each must be 1 to 9 by then.
        /// Their first-entry value of 0 gives entry -1, and ColourEntryOffset throws on it.
        /// </summary>
        private uint firstDefaultIndex;
        private uint secondDefaultIndex;
        private uint colourWork8;
        private uint colourWork9;
        private uint colourWork10;
        private ushort colourSwitch;
        /// <summary>
        /// Most perform routines copy this into _MF_RETTEMP as the call's result. It is zeroed on
        /// first entry.
        /// </summary>
        internal long returnCode;
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;
        
        /// <summary>
        /// Stays 0 until the first entry-point call initialises the working block. _MF_CANCEL sets
        /// it back to 0, which makes the next call initialise again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        
        /// <summary>
        /// Working storage shared by all calls. It holds an 80-byte text at 0 that the token parser
        /// scans, 80-byte fields at 80 and 160, a 30-byte key at 240, the mode byte at 272, an
        /// 80-byte value at 280 and a 9-byte field at 360. The colour table starts at 376. The
        /// 8-byte setter pointer sits at 4056 and the setup flag at 4064. Each 9-byte entry holds a
        /// 2-byte name, 3-byte numeric codes at entry offsets 2 and 5, and a flag byte at offset 8.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        
        /// <summary>
        /// Constant bytes that the keyword tests, the colour-name test and the entry test in
        /// quadaro_cbl_setcol compare against by offset and length. Every offset used below must
        /// stay in step with its contents.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        // Each colour table entry is 9 bytes; entries are numbered from 1 to 9.
        private static int ColourEntryOffset(int fieldOffset, int index)
        {
            // The index here is zero-based, 0 to 8, so callers subtract 1 from a 1-based entry
            // number first. A value of 9 or a negative value raises the subscript overflow
            // exception rather than reading past the table. Such values come from a 1-based number
            // of 10 or 0.
            if (index >= 9 || index < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // Example: fieldOffset 381 with index 2, which is table entry 3, gives 381 + 2 × 9 =
            // 399, the first byte of that entry's second code.
            return fieldOffset + index * 9;
        }
        
        /// <summary>
        /// Runs colour setup at most once until something clears the setup flag. It takes no
        /// arguments and returns whatever the setup routine leaves in _MF_RETTEMP.
        /// </summary>
        [CallableAttribute]
        public long dy()
        {
            // A fresh struct per call means no per-call data survives between calls. Anything that
            // must persist lives in _MF_WSBLOCK or the instance fields.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // ProgramEnter registers this program with the run unit. The finally block pairs
                // it with ProgramExit, so the exit also happens when a perform routine throws, for
                // example on a subscript overflow.
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // The 272 local bytes are used as follows. Bytes 0-127 hold the text still to be
                // parsed, bytes 128-255 hold the current token, and byte 264 holds the flag byte
                // handed to _MF_PERFORM_1267_4.
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                // The body runs only on the first call after construction or _MF_CANCEL. Later
                // calls find the working block as earlier calls left it.
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                // dy has no arguments, so both argument slots are cleared to null with offset 0.
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // The bool from the setup routine is not used. The value returned comes from
                // _MF_RETTEMP, which _MF_PERFORM_1267_21 sets to returnCode on each of its paths.
                if (!this._MF_PERFORM_1267_21(ref _MF_LCDATA))
                {
                }
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            // When an exception leaves the try block this return is skipped. The exception reaches
            // the caller after ProgramExit has run.
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_reinit_colours()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // Both argument slots are empty. The result is whatever _MF_PERFORM_1267_20 leaves
                // in _MF_RETTEMP, which starts at 0 in the fresh struct.
                this._MF_PERFORM_1267_20(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        // Return the index of the given colour in the colour table or 0 if missing
        [CallableAttribute]
        public long quadaro_getcolind(QuabeVex.COBOL.Program.Reference colourName)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                // The colour name goes into the first argument slot. The lookup compares only its
                // first two bytes with each entry's name.
                _MF_LCDATA.firstArgBytes = (byte[]) colourName.Bytes;
                _MF_LCDATA.firstArgOffset = colourName.Index;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                this._MF_PERFORM_1267_19(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_col_nocol(int colourIndex)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // The index is stored, but _MF_PERFORM_1267_18 does not read it and returns 0.
                // That makes this entry point the do-nothing colour setter that dy() can install.
                _MF_LCDATA.colourIndex = colourIndex;
                this._MF_PERFORM_1267_18(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_cbl_setcol(int colourIndex)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // colourIndex selects the action. -1 resets to the default colours, 0 applies the
                // two default entries, and 1 to 9 apply that table entry. Any other value, such as
                // 10 or -2, makes ColourEntryOffset throw.
                _MF_LCDATA.colourIndex = colourIndex;
                this._MF_PERFORM_1267_17(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        // Disable colours by pointing the colour setter at the non-colour entry point
        [CallableAttribute]
        public long quadaro_init_no_colours()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // Only the setter pointer at 4056 changes, not the setup flag. If setup has not
                // yet completed, the next dy() call overwrites this pointer again.
                this._MF_PERFORM_1267_16(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colours_off()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // Unlike the three scheme selectors, this leaves the setup flag at 'y', so later
                // dy() calls return without touching the setter pointer.
                this._MF_PERFORM_1267_15(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colours_ansi()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // quadaro_colours_jenkins and quadaro_colours_windows10 follow exactly this form.
                // They differ only in the scheme string their routine stores.
                this._MF_PERFORM_1267_14(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colours_jenkins()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                this._MF_PERFORM_1267_13(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colours_windows10()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                this._MF_PERFORM_1267_12(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colour_display(QuabeVex.COBOL.Program.Reference text, QuabeVex.COBOL.Program.Reference colourName, int colourIndex)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                // text fills the first slot and colourName the second. colourIndex goes to intArg,
                // not to the colourIndex field that quadaro_cbl_setcol's routine reads.
                _MF_LCDATA.firstArgBytes = (byte[]) text.Bytes;
                _MF_LCDATA.firstArgOffset = text.Index;
                _MF_LCDATA.secondArgBytes = (byte[]) colourName.Bytes;
                _MF_LCDATA.secondArgOffset = colourName.Index;
                _MF_LCDATA.intArg = colourIndex;
                this._MF_PERFORM_1267_11(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colour_display_nl(QuabeVex.COBOL.Program.Reference text, QuabeVex.COBOL.Program.Reference colourName, int colourIndex)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) text.Bytes;
                _MF_LCDATA.firstArgOffset = text.Index;
                _MF_LCDATA.secondArgBytes = (byte[]) colourName.Bytes;
                _MF_LCDATA.secondArgOffset = colourName.Index;
                _MF_LCDATA.intArg = colourIndex;
                // The argument layout is the same as in quadaro_colour_display. Only the perform
                // routine that runs differs.
                this._MF_PERFORM_1267_10(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_setcol_reset()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // Takes no arguments. The result is whatever _MF_PERFORM_1267_9 leaves in
                // _MF_RETTEMP, which starts at 0.
                this._MF_PERFORM_1267_9(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colour_testcard()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // Takes no arguments. The result is whatever _MF_PERFORM_1267_8 leaves in
                // _MF_RETTEMP.
                this._MF_PERFORM_1267_8(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_remove_escapes(QuabeVex.COBOL.Program.Reference text, int length)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                // The text goes into the second argument slot, not the first, and the length into
                // intArg. The perform routine reads neither.
                _MF_LCDATA.secondArgBytes = (byte[]) text.Bytes;
                _MF_LCDATA.secondArgOffset = text.Index;
                _MF_LCDATA.intArg = length;
                this._MF_PERFORM_1267_7(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        [CallableAttribute]
        public long quadaro_colours_reset()
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            QuabeVex.COBOL.Program.RunUnitThread _MF_RU = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_RU = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RU, sizeof(byte)*272);
                this._MF_INITDAT_000004F3(ref _MF_LCDATA);
                _MF_LCDATA.firstArgBytes = (byte[]) (null);
                _MF_LCDATA.firstArgOffset = 0;
                _MF_LCDATA.secondArgBytes = (byte[]) (null);
                _MF_LCDATA.secondArgOffset = 0;
                // Takes no arguments. The result is whatever _MF_PERFORM_1267_6 leaves in
                // _MF_RETTEMP.
                this._MF_PERFORM_1267_6(ref _MF_LCDATA);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RU);
            }
            return _MF_LCDATA._MF_RETTEMP;
        }
        
        private bool isAnsiKeyword()
        {
            // Compares the 30-byte key at offset 240 with a 4-byte literal and, only if that
            // fails, with a 1-byte literal. A match with either makes the key the keyword that
            // sets mode 'a'.
            bool _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 279, 30, 4) == 0;
            if (!(_MF_TEST_RESULT))
            {
                _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 283, 30, 1) == 0;
            }
            return _MF_TEST_RESULT;
        }
        
        private bool isJenkinsKeyword()
        {
            // The same two-step test as isAnsiKeyword, with a 7-byte literal and then a 1-byte
            // literal. A match sets mode 'j'.
            bool _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 284, 30, 7) == 0;
            if (!(_MF_TEST_RESULT))
            {
                _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 291, 30, 1) == 0;
            }
            return _MF_TEST_RESULT;
        }
        
        private bool isColourTokenName()
        {
            // Tests the first two bytes of the key at 240 against nine 2-byte literals, at the odd
            // offsets 3 to 19, and stops at the first match. A key matching none of them is tried
            // as a mode keyword by the token parser.
            bool _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 5, 2) == 0;
            if (!(_MF_TEST_RESULT))
            {
                _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 7, 2) == 0;
                if (!(_MF_TEST_RESULT))
                {
                    _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 3, 2) == 0;
                    if (!(_MF_TEST_RESULT))
                    {
                        _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 9, 2) == 0;
                        if (!(_MF_TEST_RESULT))
                        {
                            _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 11, 2) == 0;
                            if (!(_MF_TEST_RESULT))
                            {
                                _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 13, 2) == 0;
                                if (!(_MF_TEST_RESULT))
                                {
                                    _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 15, 2) == 0;
                                    if (!(_MF_TEST_RESULT))
                                    {
                                        _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 17, 2) == 0;
                                        if (!(_MF_TEST_RESULT))
                                        {
                                            _MF_TEST_RESULT = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(this._MF_WSBLOCK, 240, _MF_LITBLOCK, 19, 2) == 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return _MF_TEST_RESULT;
        }
        
        private bool isNoColourMode()
        {
            // The mode byte at 272 is a space (32) after first-entry initialisation, 'a' (97)
            // after an ANSI keyword and 'j' (106) after an isJenkinsKeyword match.
            // _MF_PERFORM_1267_3 writes it, and the setup routine reads it to choose the setter.
            return this._MF_WSBLOCK[272] == 32;
        }
        
        private bool isAnsiMode()
        {
            return this._MF_WSBLOCK[272] == 97;
        }
        
        private bool isJenkinsMode()
        {
            return this._MF_WSBLOCK[272] == 106;
        }
        
        // Valid ANSI character attributes and colours
        private bool isValidAnsiCode()
        {
            // ansiCode is read once, and a chain of equality tests follows. The result becomes
            // true at the first listed value that matches and stays false if none does.
            ushort _MF_SWITCH_TEST_RESULT = this.ansiCode;
            bool _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 0;
            if (_MF_SWITCH_TEST_RESULT != 0)
            {
                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 1;
                if (!(_MF_SWITCH_TEST_RESULT == 1))
                {
                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 30;
                    if (!(_MF_SWITCH_TEST_RESULT == 30))
                    {
                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 31;
                        if (!(_MF_SWITCH_TEST_RESULT == 31))
                        {
                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 32;
                            if (!(_MF_SWITCH_TEST_RESULT == 32))
                            {
                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 33;
                                if (!(_MF_SWITCH_TEST_RESULT == 33))
                                {
                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 34;
                                    if (!(_MF_SWITCH_TEST_RESULT == 34))
                                    {
                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 35;
                                        if (!(_MF_SWITCH_TEST_RESULT == 35))
                                        {
                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 36;
                                            if (!(_MF_SWITCH_TEST_RESULT == 36))
                                            {
                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 37;
                                                if (!(_MF_SWITCH_TEST_RESULT == 37))
                                                {
                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 39;
                                                    if (!(_MF_SWITCH_TEST_RESULT == 39))
                                                    {
                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 90;
                                                        if (!(_MF_SWITCH_TEST_RESULT == 90))
                                                        {
                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 91;
                                                            if (!(_MF_SWITCH_TEST_RESULT == 91))
                                                            {
                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 92;
                                                                if (!(_MF_SWITCH_TEST_RESULT == 92))
                                                                {
                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 93;
                                                                    if (!(_MF_SWITCH_TEST_RESULT == 93))
                                                                    {
                                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 94;
                                                                        if (!(_MF_SWITCH_TEST_RESULT == 94))
                                                                        {
                                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 95;
                                                                            if (!(_MF_SWITCH_TEST_RESULT == 95))
                                                                            {
                                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 96;
                                                                                if (!(_MF_SWITCH_TEST_RESULT == 96))
                                                                                {
                                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 97;
                                                                                    if (!(_MF_SWITCH_TEST_RESULT == 97))
                                                                                    {
                                                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 41;
                                                                                        if (!(_MF_SWITCH_TEST_RESULT == 41))
                                                                                        {
                                                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 42;
                                                                                            if (!(_MF_SWITCH_TEST_RESULT == 42))
                                                                                            {
                                                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 43;
                                                                                                if (!(_MF_SWITCH_TEST_RESULT == 43))
                                                                                                {
                                                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 44;
                                                                                                    if (!(_MF_SWITCH_TEST_RESULT == 44))
                                                                                                    {
                                                                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 45;
                                                                                                        if (!(_MF_SWITCH_TEST_RESULT == 45))
                                                                                                        {
                                                                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 46;
                                                                                                            if (!(_MF_SWITCH_TEST_RESULT == 46))
                                                                                                            {
                                                                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 47;
                                                                                                                if (!(_MF_SWITCH_TEST_RESULT == 47))
                                                                                                                {
                                                                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 49;
                                                                                                                    if (!(_MF_SWITCH_TEST_RESULT == 49))
                                                                                                                    {
                                                                                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 100;
                                                                                                                        if (!(_MF_SWITCH_TEST_RESULT == 100))
                                                                                                                        {
                                                                                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 101;
                                                                                                                            if (!(_MF_SWITCH_TEST_RESULT == 101))
                                                                                                                            {
                                                                                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 102;
                                                                                                                                if (!(_MF_SWITCH_TEST_RESULT == 102))
                                                                                                                                {
                                                                                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 103;
                                                                                                                                    if (!(_MF_SWITCH_TEST_RESULT == 103))
                                                                                                                                    {
                                                                                                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 104;
                                                                                                                                        if (!(_MF_SWITCH_TEST_RESULT == 104))
                                                                                                                                        {
                                                                                                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 105;
                                                                                                                                            if (!(_MF_SWITCH_TEST_RESULT == 105))
                                                                                                                                            {
                                                                                                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 106;
                                                                                                                                                if (!(_MF_SWITCH_TEST_RESULT == 106))
                                                                                                                                                {
                                                                                                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 107;
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return _MF_TEST_RESULT;
        }
        
        // Valid ANSI text colours (normal or bright)
        private bool isForegroundCode()
        {
            // Covers the normal codes 30-37, the default 39 and the bright codes 90-97. It uses
            // the same chained form as isValidAnsiCode.
            ushort _MF_SWITCH_TEST_RESULT = this.ansiCode;
            bool _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 30;
            if (!(_MF_SWITCH_TEST_RESULT == 30))
            {
                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 31;
                if (!(_MF_SWITCH_TEST_RESULT == 31))
                {
                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 32;
                    if (!(_MF_SWITCH_TEST_RESULT == 32))
                    {
                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 33;
                        if (!(_MF_SWITCH_TEST_RESULT == 33))
                        {
                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 34;
                            if (!(_MF_SWITCH_TEST_RESULT == 34))
                            {
                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 35;
                                if (!(_MF_SWITCH_TEST_RESULT == 35))
                                {
                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 36;
                                    if (!(_MF_SWITCH_TEST_RESULT == 36))
                                    {
                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 37;
                                        if (!(_MF_SWITCH_TEST_RESULT == 37))
                                        {
                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 39;
                                            if (!(_MF_SWITCH_TEST_RESULT == 39))
                                            {
                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 90;
                                                if (!(_MF_SWITCH_TEST_RESULT == 90))
                                                {
                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 91;
                                                    if (!(_MF_SWITCH_TEST_RESULT == 91))
                                                    {
                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 92;
                                                        if (!(_MF_SWITCH_TEST_RESULT == 92))
                                                        {
                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 93;
                                                            if (!(_MF_SWITCH_TEST_RESULT == 93))
                                                            {
                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 94;
                                                                if (!(_MF_SWITCH_TEST_RESULT == 94))
                                                                {
                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 95;
                                                                    if (!(_MF_SWITCH_TEST_RESULT == 95))
                                                                    {
                                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 96;
                                                                        if (!(_MF_SWITCH_TEST_RESULT == 96))
                                                                        {
                                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 97;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return _MF_TEST_RESULT;
        }
        
        // Valid ANSI background colours
        private bool isBackgroundCode()
        {
            // 40-47 are the normal background codes, 49 the default and 100-107 the bright ones.
            ushort _MF_SWITCH_TEST_RESULT = this.ansiCode;
            bool _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 40;
            if (!(_MF_SWITCH_TEST_RESULT == 40))
            {
                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 41;
                if (!(_MF_SWITCH_TEST_RESULT == 41))
                {
                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 42;
                    if (!(_MF_SWITCH_TEST_RESULT == 42))
                    {
                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 43;
                        if (!(_MF_SWITCH_TEST_RESULT == 43))
                        {
                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 44;
                            if (!(_MF_SWITCH_TEST_RESULT == 44))
                            {
                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 45;
                                if (!(_MF_SWITCH_TEST_RESULT == 45))
                                {
                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 46;
                                    if (!(_MF_SWITCH_TEST_RESULT == 46))
                                    {
                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 47;
                                        if (!(_MF_SWITCH_TEST_RESULT == 47))
                                        {
                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 49;
                                            if (!(_MF_SWITCH_TEST_RESULT == 49))
                                            {
                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 100;
                                                if (!(_MF_SWITCH_TEST_RESULT == 100))
                                                {
                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 101;
                                                    if (!(_MF_SWITCH_TEST_RESULT == 101))
                                                    {
                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 102;
                                                        if (!(_MF_SWITCH_TEST_RESULT == 102))
                                                        {
                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 103;
                                                            if (!(_MF_SWITCH_TEST_RESULT == 103))
                                                            {
                                                                _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 104;
                                                                if (!(_MF_SWITCH_TEST_RESULT == 104))
                                                                {
                                                                    _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 105;
                                                                    if (!(_MF_SWITCH_TEST_RESULT == 105))
                                                                    {
                                                                        _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 106;
                                                                        if (!(_MF_SWITCH_TEST_RESULT == 106))
                                                                        {
                                                                            _MF_TEST_RESULT = _MF_SWITCH_TEST_RESULT == 107;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return _MF_TEST_RESULT;
        }
        
        // 1=highlight
        private bool isHighlightCode()
        {
            return 1 == this.ansiCode;
        }
        
        // 0=reset
        private bool isResetCode()
        {
            return 0 == this.ansiCode;
        }
        
        private bool isEntryFlagBlank(int _MF_SUB_1)
        {
            // Reads the flag byte of a zero-based entry at 384 + 9 × index and tests it for a
            // space. The bounds check matches ColourEntryOffset, so 9 or a negative index throws.
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            int _MF_ADDO = 384;
            int _MF_SD = _MF_SUB_1;
            if (_MF_SD >= 9 || _MF_SD < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return _MF_ADDR[_MF_ADDO + _MF_SD * 9] == 32;
        }
        
        private bool isEntryFlagBright(int _MF_SUB_1)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            int _MF_ADDO = 384;
            int _MF_SD = _MF_SUB_1;
            if (_MF_SD >= 9 || _MF_SD < 0)
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            // 'B' (66) marks an entry's flag as bright. Entry 0's flag is at 384 and entry 8's at
            // 456.
            return _MF_ADDR[_MF_ADDO + _MF_SD * 9] == 66;
        }
        
        private bool isColourSetupDone()
        {
            // 'y' (121) means setup has completed. First-entry initialisation and the three scheme
            // selectors write 'n' (110) here instead.
            return this._MF_WSBLOCK[4064] == 121;
        }
        
        private bool isZero(uint value)
        {
            return value == 0;
        }
        
        private bool isFlagBright(byte[] _MF_ADDR, int _MF_ADDO)
        {
            // These two tests check the same flag values as the entry-flag tests, but at any array
            // and offset the caller supplies.
            return _MF_ADDR[_MF_ADDO] == 66;
        }
        
        private bool isFlagBlank(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 32;
        }

        private bool _MF_PERFORM_1267_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Walks tableIndex from 1 to 10 and does nothing else. Neither the text nor the length
            // that the caller stored is read, so the text comes back unchanged and _MF_RETTEMP
            // receives returnCode.
            _MF_LCDATA.tableIndex = 1;
            while (_MF_LCDATA.tableIndex <= 9)
            {
                _MF_LCDATA.tableIndex = _MF_LCDATA.tableIndex + 1;
            }
            _MF_LCDATA._MF_RETTEMP = this.returnCode;
            return true;
        }

        private bool _MF_PERFORM_1267_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // Setting the flag back to 'n' makes the next dy() call run setup again rather than
            // return early.
            _MF_ADDR[4064] = 110;
            // Each SetName call comes directly before the SetEnvVar call that goes with it, so
            // each pair must keep this order.
            QuabeVex.COBOL.Program.EnvVar.SetName("_QUADARO_COLOURS_BASE", this);
            // The string is colon-separated key=value tokens, led by a one-letter token and ending
            // in a colon. The other two selectors store their own strings under the same name.
            QuabeVex.COBOL.Program.EnvVar.SetEnvVar("w:er=31:fl=31;1:ps=32:sp=34:in=36:sv=91:no=39;49:", this);
            _MF_LCDATA._MF_RETTEMP = this.returnCode;
            return true;
        }

        private bool _MF_PERFORM_1267_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            _MF_ADDR[4064] = 110;
            QuabeVex.COBOL.Program.EnvVar.SetName("_QUADARO_COLOURS_BASE", this);
            // Compared with the other two strings, this one sets no=30 instead of no=39;49, adds
            // bg=0 and fg=0, and has no trailing colon.
            QuabeVex.COBOL.Program.EnvVar.SetEnvVar("j:er=31:fl=31;1:ps=32:no=30:sp=34:in=36:sv=91:bg=0:fg=0", this);
            _MF_LCDATA._MF_RETTEMP = this.returnCode;
            return true;
        }

        private bool _MF_PERFORM_1267_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            _MF_ADDR[4064] = 110;
            QuabeVex.COBOL.Program.EnvVar.SetName("_QUADARO_COLOURS_BASE", this);
            // Identical to the quadaro_colours_windows10 string except for the leading letter.
            QuabeVex.COBOL.Program.EnvVar.SetEnvVar("a:er=31:fl=31;1:ps=32:sp=34:in=36:sv=91:no=39;49:", this);
            _MF_LCDATA._MF_RETTEMP = this.returnCode;
            return true;
        }

        private bool _MF_PERFORM_1267_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            QuabeVex.COBOL.Program.EnvVar.SetName("_QUADARO_COLOURS_BASE", this);
            // All three variables are set to a single space rather than removed.
            QuabeVex.COBOL.Program.EnvVar.SetEnvVar(" ", this);
            QuabeVex.COBOL.Program.EnvVar.SetName("QUADARO_COLORS", this);
            QuabeVex.COBOL.Program.EnvVar.SetEnvVar(" ", this);
            QuabeVex.COBOL.Program.EnvVar.SetName("QUADARO_COLOURS", this);
            QuabeVex.COBOL.Program.EnvVar.SetEnvVar(" ", this);
            // Blanks the 80-byte text at offset 0, the text in which the token parser counts
            // colons.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)32, 80);
            // Marks setup done. The next dy() call returns at once and leaves the pointer at 4056
            // as it was.
            _MF_ADDR[4064] = 121;
            _MF_LCDATA._MF_RETTEMP = this.returnCode;
            return true;
        }

        private bool _MF_PERFORM_1267_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // The handle is stored as a 64-bit value in bytes 4056-4063, directly below the setup
            // flag at 4064.
            QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("quadaro_col_nocol", this), _MF_ADDR, 4056);
            _MF_LCDATA._MF_RETTEMP = this.returnCode;
            return true;
        }

        // Set the colour at the given table index; -1 restores the terminal's default colours,
        // 0 applies the two configured default entries.
        private bool _MF_PERFORM_1267_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            int requestedColour = _MF_LCDATA.colourIndex;
            if (requestedColour == -1)
            {
                // The default background (49) is sent first, then the default foreground (39).
                // Byte 264 is blanked before each, so _MF_PERFORM_1267_4 gets a space flag and not
                // one left by an earlier call.
                _MF_LCDATA.ansiValue = 49;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 264, (byte)32, 1);
                this._MF_PERFORM_1267_4(ref _MF_LCDATA);
                _MF_LCDATA.ansiValue = 39;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 264, (byte)32, 1);
                this._MF_PERFORM_1267_4(ref _MF_LCDATA);
            }
            else if (requestedColour == 0)
            {
                // firstDefaultIndex is 1-based, and subtracting 1 gives the zero-based entry. A
                // value of 0 or above 9 makes ColourEntryOffset throw.
                int entry = (int)this.firstDefaultIndex - 1;
                // The entry is skipped when its 3-byte code at entry offset 5 equals the 3 bytes
                // at offset 0 of the literal block. In that case nothing is sent for it.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, ColourEntryOffset(381, entry), _MF_LITBLOCK, 0, 3) != 0)
                {
                    _MF_LCDATA.ansiValue = (uint)QuabeVex.COBOL.Program.Display.Load32bitU(_MF_ADDR, ColourEntryOffset(381, entry), 3);
                    // The entry's flag byte travels with its code in local byte 264.
                    _MF_LCDATA._MF_LCBLOCK[264] = _MF_ADDR[ColourEntryOffset(384, entry)];
                    this._MF_PERFORM_1267_4(ref _MF_LCDATA);
                }
                entry = (int)this.secondDefaultIndex - 1;
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, ColourEntryOffset(381, entry), _MF_LITBLOCK, 0, 3) != 0)
                {
                    // The blank is overwritten two lines later by the entry's flag, so the flag
                    // sent for the second default always comes from that entry.
                    QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 264, (byte)32, 1);
                    _MF_LCDATA.ansiValue = (uint)QuabeVex.COBOL.Program.Display.Load32bitU(_MF_ADDR, ColourEntryOffset(381, entry), 3);
                    _MF_LCDATA._MF_LCBLOCK[264] = _MF_ADDR[ColourEntryOffset(384, entry)];
                    this._MF_PERFORM_1267_4(ref _MF_LCDATA);
                }
            }
            else
            {
                // Example: colourIndex 3 gives entry 2. The code at 381 + 18 = 399 is sent first
                // and the code at 378 + 18 = 396 second, each with the flag byte at 402.
                int entry = _MF_LCDATA.colourIndex - 1;
                _MF_LCDATA.ansiValue = (uint)QuabeVex.COBOL.Program.Display.Load32bitU(_MF_ADDR, ColourEntryOffset(381, entry), 3);
                _MF_LCDATA._MF_LCBLOCK[264] = _MF_ADDR[ColourEntryOffset(384, entry)];
                this._MF_PERFORM_1267_4(ref _MF_LCDATA);
                entry = _MF_LCDATA.colourIndex - 1;
                _MF_LCDATA.ansiValue = (uint)QuabeVex.COBOL.Program.Display.Load32bitU(_MF_ADDR, ColourEntryOffset(378, entry), 3);
                _MF_LCDATA._MF_LCBLOCK[264] = _MF_ADDR[ColourEntryOffset(384, entry)];
                this._MF_PERFORM_1267_4(ref _MF_LCDATA);
            }
            // Any value that _MF_PERFORM_1267_4 left in _MF_RETTEMP is replaced here. Every path
            // that does not throw returns 0.
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }

        private bool _MF_PERFORM_1267_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Touches no state, and colourIndex is not read.
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
        
        private void _MF_PERFORM_1267_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // The mode changes only when the key is a keyword. Otherwise byte 272 keeps its value,
            // so a later ordinary token does not reset the mode.
            if (this.isAnsiKeyword())
            {
                _MF_ADDR[272] = 97;
            }
            // Tested after the ANSI keyword. If both tests passed, the mode would end as 'j'.
            if (this.isJenkinsKeyword())
            {
                _MF_ADDR[272] = 106;
            }
        }
        
        /// <summary>
        /// Parses the 80-byte text at offset 0 as colon-separated tokens such as "a:er=31". Each
        /// token is split at its first '=' into a key at 240 and a value at 280, and keys that are
        /// not colour names may set the mode byte. The text is copied to local bytes 0-127 and
        /// consumed from the front, one token per pass.
        /// </summary>
        private void _MF_PERFORM_1267_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            _MF_LCDATA.escapeCount = 0;
            byte[] temp_MF_INSPECT_1 = _MF_ADDR;
            int temp_MF_INSPECT_2 = (int)(0);
            byte[] temp_MF_INSPECT_3 = temp_MF_INSPECT_1;
            int temp_MF_INSPECT_4 = (int)(0);
            int temp_MF_INSPECT_5 = (int)(0);
            while (true)
            {
                // Counts colons (58 is ':') across all 80 bytes, including any that follow blank
                // stretches.
                if (80 <= temp_MF_INSPECT_5)
                {
                    break;
                }
                if (58 == (char)temp_MF_INSPECT_3[temp_MF_INSPECT_2 + temp_MF_INSPECT_5])
                {
                    temp_MF_INSPECT_4 = 1 + temp_MF_INSPECT_4;
                }
                temp_MF_INSPECT_5 = 1 + temp_MF_INSPECT_5;
            }
            _MF_LCDATA.escapeCount = _MF_LCDATA.escapeCount + (uint)(temp_MF_INSPECT_4);
            // Works on a copy in local storage, so the text at offset 0 is not consumed by the
            // passes below.
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_ADDR, 0, _MF_LCDATA._MF_LCBLOCK, 0, (80), 128);
            // Runs one pass more than the number of colons. "a:er=31" has one colon, so it gets
            // two passes, one for "a" and one for "er=31".
            _MF_LCDATA.escapeCount = _MF_LCDATA.escapeCount + 1;
            uint _MF_PF_CNT00000_1 = _MF_LCDATA.escapeCount;
            while (true)
            {
                if (_MF_PF_CNT00000_1 == 0)
                {
                    break;
                }
                temp_MF_INSPECT_2 = (int)(0);
                byte[] temp_MF_INSPECT_6 = _MF_LCDATA._MF_LCBLOCK;
                temp_MF_INSPECT_4 = (int)(0);
                temp_MF_INSPECT_3 = temp_MF_INSPECT_6;
                temp_MF_INSPECT_5 = (int)(0);
                int temp_MF_INSPECT_ID1 = 0;
                int TALLY00000_1 = temp_MF_INSPECT_2;
                while (true)
                {
                    // Finds the next colon in the remaining text, with temp_MF_INSPECT_ID1
                    // counting the bytes before it. If there is no colon within 128 bytes, the
                    // token length becomes 128.
                    if (128 <= temp_MF_INSPECT_2)
                    {
                        break;
                    }
                    if (58 == (char)temp_MF_INSPECT_3[temp_MF_INSPECT_4 + temp_MF_INSPECT_2])
                    {
                        temp_MF_INSPECT_2 = 1 + temp_MF_INSPECT_2;
                        break;
                    }
                    temp_MF_INSPECT_2 = 1 + temp_MF_INSPECT_2;
                    temp_MF_INSPECT_ID1 = 1 + temp_MF_INSPECT_ID1;
                }
                byte[] temp_MF_INSPECT_7 = temp_MF_INSPECT_3;
                int temp_MF_INSPECT_8 = temp_MF_INSPECT_4 + TALLY00000_1;
                int temp_MF_INSPECT_9 = temp_MF_INSPECT_ID1;
                // Copies the token into local bytes 128-255. The source offset is 0 because
                // TALLY00000_1 still holds the start position 0.
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(temp_MF_INSPECT_7, temp_MF_INSPECT_8, _MF_LCDATA._MF_LCBLOCK, 128, (temp_MF_INSPECT_9), 128);
                _MF_LCDATA.tokenLength = (uint)(temp_MF_INSPECT_ID1);
                // The key, the value and the 9-byte field at 360 are blanked for each token, so
                // nothing from the previous token carries into this one.
                this.ansiCode = 0;
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 240, (byte)32, 30);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 280, (byte)32, 80);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 360, (byte)32, 9);
                temp_MF_INSPECT_2 = (int)(0);
                byte[] temp_MF_INSPECT_10 = _MF_LCDATA._MF_LCBLOCK;
                int temp_MF_INSPECT_11 = (int)(0);
                temp_MF_INSPECT_5 = (int)((int)_MF_LCDATA.tokenLength);
                temp_MF_INSPECT_4 = temp_MF_INSPECT_11;
                temp_MF_INSPECT_3 = temp_MF_INSPECT_10;
                temp_MF_INSPECT_ID1 = (int)(0);
                TALLY00000_1 = (int)(0);
                int temp_MF_INSPECT_12 = 0;
                int temp_MF_INSPECT_13 = 0;
                bool temp_MF_INSPECT_NO_VALUE = false;
                // Splits the token at '=' (61). The first segment is copied to the 30-byte key at
                // 240, and the loop runs once more to measure the second segment. A token without
                // '=', such as "a", reaches its end in that second round and sets
                // temp_MF_INSPECT_NO_VALUE, so no value is written.
                while (true)
                {
                    if (temp_MF_INSPECT_5 <= temp_MF_INSPECT_2)
                    {
                        temp_MF_INSPECT_NO_VALUE = true;
                        break;
                    }
                    temp_MF_INSPECT_12 = (int)(0);
                    temp_MF_INSPECT_13 = temp_MF_INSPECT_2;
                    while (true)
                    {
                        if (temp_MF_INSPECT_5 <= temp_MF_INSPECT_2)
                        {
                            break;
                        }
                        if (61 == (char)temp_MF_INSPECT_3[temp_MF_INSPECT_4 + temp_MF_INSPECT_2])
                        {
                            temp_MF_INSPECT_2 = 1 + temp_MF_INSPECT_2;
                            break;
                        }
                        temp_MF_INSPECT_2 = 1 + temp_MF_INSPECT_2;
                        temp_MF_INSPECT_12 = 1 + temp_MF_INSPECT_12;
                    }
                    TALLY00000_1 = 1 + TALLY00000_1;
                    // Leaves the loop once the second segment has been measured. Inside the loop
                    // only the first segment is copied.
                    if (1 != TALLY00000_1)
                    {
                        break;
                    }
                    byte[] temp_MF_INSPECT_14 = temp_MF_INSPECT_3;
                    int temp_MF_INSPECT_15 = temp_MF_INSPECT_4 + temp_MF_INSPECT_13;
                    temp_MF_INSPECT_9 = (int)(temp_MF_INSPECT_12);
                    // The 30-byte destination length bounds how much of the key is kept.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(temp_MF_INSPECT_14, temp_MF_INSPECT_15, _MF_ADDR, 240, (temp_MF_INSPECT_9), 30);
                }
                if (!temp_MF_INSPECT_NO_VALUE)
                {
                    byte[] temp_MF_INSPECT_16 = temp_MF_INSPECT_3;
                    int temp_MF_INSPECT_17 = temp_MF_INSPECT_4 + temp_MF_INSPECT_13;
                    temp_MF_INSPECT_9 = (int)(temp_MF_INSPECT_12);
                    // For "er=31" the value "31" lands at 280. A second '=' ends the value, so
                    // "x=1=2" stores only "1".
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(temp_MF_INSPECT_16, temp_MF_INSPECT_17, _MF_ADDR, 280, (temp_MF_INSPECT_9), 80);
                }
                // A key that matches one of the nine colour names is not tested as a mode keyword.
                if (!(this.isColourTokenName()))
                {
                    this._MF_PERFORM_1267_3(ref _MF_LCDATA);
                }
                // Clears the token copy before the next pass.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 128, (byte)32, 128);
                // A token length of 128 means no colon was found, so there is no text after it to
                // shift forward.
                if (_MF_LCDATA.tokenLength != 128)
                {
                    byte[] temp_MF_REFMOD_SRC_ID1 = (byte[])(_MF_LCDATA._MF_LCBLOCK);
                    int temp_MF_REFMOD_SRC_ADDR1 = (int)(0);
                    // The remaining text starts at tokenLength + 1, just past the token's colon.
                    // For "er=31" that is 6, and bytes 6-127 move to the front.
                    temp_MF_INSPECT_2 = (int)((int)(2 + ((int)_MF_LCDATA.tokenLength - 1)));
                    int temp_MF_REFMOD_LENGTH_1 = (int)(128 - temp_MF_INSPECT_2);
                    // On this branch tokenLength is at most 127, so the length is 0 or more and
                    // this exception is not reached.
                    if (128 - temp_MF_INSPECT_2 < 0)
                    {
                        throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
                    }
                    temp_MF_INSPECT_5 = (int)(temp_MF_REFMOD_LENGTH_1);
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(temp_MF_REFMOD_SRC_ID1, temp_MF_REFMOD_SRC_ADDR1 + (int)temp_MF_INSPECT_2, _MF_LCDATA._MF_LCBLOCK, 0, (temp_MF_INSPECT_5), 128);
                }
                // Exactly one token is consumed per pass.
                _MF_PF_CNT00000_1--;
            }
        }
        
        private bool _MF_PERFORM_1267_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // When setup is already done, dy() only reports returnCode and changes nothing.
            if (this.isColourSetupDone())
            {
                _MF_LCDATA._MF_RETTEMP = this.returnCode;
            }
            else
            {
                // _MF_PERFORM_1267_0 can itself complete setup, for example through
                // quadaro_colours_off, which sets the flag to 'y'. The flag is therefore checked
                // again before the setter is chosen.
                this._MF_PERFORM_1267_0(ref _MF_LCDATA);
                if (this.isColourSetupDone())
                {
                    _MF_LCDATA._MF_RETTEMP = this.returnCode;
                }
                else
                {
                    // The flag is set before the setter is chosen, so every later dy() call takes
                    // the first branch.
                    _MF_ADDR[4064] = 121;
                    // A space in mode byte 272 means no colour scheme was chosen. In that case,
                    // the setter points at quadaro_col_nocol, which does nothing and returns 0.
                    if (!(this.isNoColourMode()))
                    {
                        // init_no_colours writes the same 8 bytes at 4056, so the pointer holds
                        // whichever of the two wrote last.
                        QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("quadaro_cbl_setcol", this), _MF_ADDR, 4056);
                    }
                    else
                    {
                        QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle("quadaro_col_nocol", this), _MF_ADDR, 4056);
                    }
                    _MF_LCDATA._MF_RETTEMP = this.returnCode;
                }
            }
            return true;
        }
        
        // Get a colour's table index from its name
        private bool _MF_PERFORM_1267_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // Linear search from entry 1. The first entry whose 2-byte name matches wins, so a
            // duplicate name later in the table is never returned.
            _MF_LCDATA.tableIndex = 1;
            _MF_LCDATA._MF_RETTEMP = 0;
            while (true)
            {
                if (_MF_LCDATA.tableIndex > 9)
                {
                    break;
                }
                byte[] temp_MF_COMPARE_SRC2_ID1 = (byte[])(_MF_LCDATA.firstArgBytes);
                // Only the first two bytes of the argument take part, so a longer name matches on
                // its first two bytes alone.
                int temp_MF_COMPARE_SRC2_ADDR1 = (int)(_MF_LCDATA.firstArgOffset + 0);
                byte[] temp_MF_COMPARE_SRC1_ID1 = (byte[])(_MF_ADDR);
                int temp_MF_COMPARE_SRC1_ADDR1 = (int)(376);
                int termVal00001_1 = (int)((int)(_MF_LCDATA.tableIndex - 1));
                if (termVal00001_1 >= 9 || termVal00001_1 < 0)
                {
                    throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                }
                // The name of entry k starts at 376 + 9 × (k - 1); for k = 4 that is 403.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(temp_MF_COMPARE_SRC2_ID1, temp_MF_COMPARE_SRC2_ADDR1, temp_MF_COMPARE_SRC1_ID1, temp_MF_COMPARE_SRC1_ADDR1 + termVal00001_1 * 9, (int)(2)) == 0)
                {
                    // The returned index is 1-based, the same form quadaro_cbl_setcol expects.
                    _MF_LCDATA._MF_RETTEMP = _MF_LCDATA.tableIndex;
                    break;
                }
                _MF_LCDATA.tableIndex = _MF_LCDATA.tableIndex + 1;
            }
            return true;
        }
        
        private void _MF_INITDAT_000004F3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            // Runs once per instance until _MF_CANCEL clears the marker. Because every entry point
            // calls this, the first call of any kind prepares the block.
            if (this._MF_FIRST_TIME_1 == 0)
            {
                this._MF_FIRST_TIME_1 = 1;
                // Fills the whole 4072-byte block with spaces. That leaves the mode byte in the
                // no-colour state and every table byte a space.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)32, 4072);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)32, 80);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 80, (byte)32, 80);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_ADDR, 160, (byte)32, 80);
                this.ansiCode = 0;
                this.colourWork1 = 0;
                this.colourWork2 = 0;
                this.colourWork3 = 0;
                this.colourWork4 = 0;
                this.colourWork5 = 0;
                this.colourWork6 = 0;
                this.colourWork7 = 0;
                this.firstDefaultIndex = 0;
                this.secondDefaultIndex = 0;
                this.colourWork8 = 0;
                this.colourWork9 = 0;
                this.colourWork10 = 0;
                this.colourSwitch = 0;
                // Setup flag 'n', so the first dy() call will run setup.
                _MF_ADDR[4064] = 110;
                this.returnCode = 0;
            }
        }
        
        public void _MF_CANCEL()
        {
            // The next entry-point call then reruns first-time initialisation. That blanks the
            // working block and table again and zeroes the instance fields.
            if (this._MF_FIRST_TIME_1 != 0)
            {
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        public quadaro_colours()
        {
            this._MF_FIRST_TIME_1 = 0;
            // .NET zero-fills the new block. It stays zero until the first entry point runs
            // _MF_INITDAT_000004F3.
            this._MF_WSBLOCK = new byte [4072];
        }

        /// <summary>
        /// Per-call scratch for one entry point, passed by ref so the perform routines share it.
        /// Each argument slot holds the byte array and offset taken from a Reference.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            /// <summary>
            /// quadaro_cbl_setcol's routine reads this field. The display entry points put their
            /// index in intArg instead.
            /// </summary>
            public int colourIndex;
            public byte[] firstArgBytes;
            public int firstArgOffset;
            public byte[] secondArgBytes;
            public int secondArgOffset;
            public int intArg;
            /// <summary>
            /// The token parser's pass count: the colons in the text plus one.
            /// </summary>
            public uint escapeCount;
            /// <summary>
            /// Length of the current token, 0 to 128. The value 128 means no colon was found.
            /// </summary>
            public uint tokenLength;
            /// <summary>
            /// 1-based entry number used by the name lookup loop.
            /// </summary>
            public uint tableIndex;
            /// <summary>
            /// The code read from a table entry, or 39 or 49 for a reset, handed to
            /// _MF_PERFORM_1267_4.
            /// </summary>
            public uint ansiValue;
            public byte[] _MF_LCBLOCK;
            /// <summary>
            /// Starts at 0 in each fresh struct and becomes the entry point's return value.
            /// </summary>
            public long _MF_RETTEMP;
        }
    }
}
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 649
#pragma warning restore 517
