/*
 * Builds a 12-byte condition token from the caller's parts and reports a 12-byte feedback code.
 * _CEENCOD binds each Reference argument into a per-call _MF_LCTYPE_1, then runs three steps in a
 * fixed order. First, _MF_PERFORM_169_0 queries CGPIINFO, may convert facility bytes with CODESET,
 * and checks Case, control, severity and facility, writing the result into the feedback code.
 * Next, _MF_PERFORM_169_1 assembles the token, but only when the feedback code still equals the
 * literal pattern. Last, _MF_PERFORM_169_2 calls CODESET again with the other function code when
 * conversion was switched on. LS_CODESETS_SUPPORTED is set in the first step and read in the last,
 * and L_CODESET is what the caller gets back.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Program;

namespace QuabeVex.SEE.LE370.Safe
{
    [global::QuabeVex.COBOL.Info.SettingsAttribute(0, 19620, 0)]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [global::QuabeVex.COBOL.Info.CallableAttribute()]
    public partial class CEENCOD : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Loop counter for the facility-ID scan in _MF_PERFORM_169_0. It is an instance field, so
        /// it keeps its last value between calls and is reset only on the first call after
        /// construction or cancel.
        /// </summary>
        byte REFMOD_00003317;
        
        /// <summary>
        /// Class identifier exchanged with CGPIINFO: it is sent as 2 and read back, and a returned
        /// value of 3 turns on codeset conversion.
        /// </summary>
        private ushort LS_CLASS_ID;
        
        /// <summary>
        /// Set to 1 when CGPIINFO reports class 3. parentisascii_00003529 reads it, so
        /// _MF_PERFORM_169_2 converts only when _MF_PERFORM_169_0 did.
        /// </summary>
        private byte LS_CODESETS_SUPPORTED;
        
        /// <summary>
        /// Function code passed by reference to CODESET: 1 for the calls in _MF_PERFORM_169_0 and 0
        /// for the calls in _MF_PERFORM_169_2.
        /// </summary>
        private byte LS_FUNCTION_RESULT;
        
        /// <summary>
        /// Receives the return value of each CGPIINFO and CODESET call, and _CEENCOD returns
        /// whatever the last such call left here.
        /// </summary>
        internal int L_CODESET;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// Provides a means for the runtime to store a state between calls to
        /// this program
        /// </summary>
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
        /// Cached loaded program instances, one field per call site. Each is loaded through
        /// Control.Load on first use and reused on later calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;

        /// <summary>
        /// Zero until the first call initialises the fields. _MF_CANCEL sets it back to zero so the
        /// next call starts fresh.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// 24-byte working storage. Offset 0 stands in for the feedback code when the caller passes
        /// none, and offsets 16 to 19 hold the four literal bytes handed to CODESET.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Per-call view of the caller's parameters, each held as a byte array plus an offset, so
        /// every step reads and writes the caller's own storage.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] LS_EXTERNAL;

            public int LS_EXTERNALO;

            public byte[] LS_C1_ADDR;

            public int LS_C1_ADDRO;

            public byte[] LS_C2_ADDR;

            public int LS_C2_ADDRO;

            public byte[] _MF_LINK_Case;

            public int _MF_LNKO_Case;

            public byte[] _MF_LINK_Severity;

            public int _MF_LNKO_Severity;

            public byte[] LS_CONTROL_ADDR;

            public int LS_CONTROL_ADDRO;

            public byte[] LS_FACILITY_ADDR;

            public int LS_FACILITY_ADDRO;

            public byte[] LS_ISINFO_ADDR;

            public int LS_ISINFO_ADDRO;

            public byte[] LS_NEW_COND_ADDR;

            public int LS_NEW_COND_ADDRO;

            public byte[] _MF_LINK_FC;

            public int _MF_LNKO_FC;
        }

        /// <summary>
        /// Runs last. When conversion is on, it calls CODESET with function code 0 on three 3-byte
        /// fields: bytes 5 to 7 of the feedback code, bytes 5 to 7 of the new condition, and the
        /// facility ID. It then nulls the feedback reference if it points at working-storage offset
        /// 0. The method always returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            bool _MF_TRUE = true;
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            if (parentisascii_00003529())
            {
                this.LS_FUNCTION_RESULT = 0;
                // Reloads the four literal bytes at working-storage offset 16, which are passed to
                // CODESET as its second argument.
                Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 0, 4);
                this.L_CODESET = ((global::QuabeVex.COBOL.FileHandler.CODESET)((this._MF_CIPTR_1 != null) ? this._MF_CIPTR_1 : (this._MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.LS_FUNCTION_RESULT, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
                this.LS_FUNCTION_RESULT = 0;
                Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 0, 4);
                this.L_CODESET = ((global::QuabeVex.COBOL.FileHandler.CODESET)((this._MF_CIPTR_2 != null) ? this._MF_CIPTR_2 : (this._MF_CIPTR_2 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.LS_FUNCTION_RESULT, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA.LS_NEW_COND_ADDR, _MF_LCDATA.LS_NEW_COND_ADDRO + 5, 3, -1207959552));
                this.LS_FUNCTION_RESULT = 0;
                Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 0, 4);
                this.L_CODESET = ((global::QuabeVex.COBOL.FileHandler.CODESET)((this._MF_CIPTR_3 != null) ? this._MF_CIPTR_3 : (this._MF_CIPTR_3 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.LS_FUNCTION_RESULT, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA.LS_FACILITY_ADDR, _MF_LCDATA.LS_FACILITY_ADDRO, 3, -1207959552));
            }
            // CompareAddressToAddress is true when the feedback reference is the working-storage
            // fallback that _CEENCOD set up for a missing FC argument.
            if ((Reference.CompareAddressToAddress(_MF_ADDR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_TRUE))
            {
                _MF_LCDATA._MF_LINK_FC = null;
            }
            return true;
        }
        
        /// <summary>
        /// Assembles the 12-byte new condition. Bytes 0-1 come from c1, 2-3 from c2, byte 4 from
        /// control and severity, 5-7 from the facility ID, and 8-11 from isInfo.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Buffer.BlockCopy(_MF_LCDATA.LS_C1_ADDR, _MF_LCDATA.LS_C1_ADDRO, _MF_LCDATA.LS_NEW_COND_ADDR, _MF_LCDATA.LS_NEW_COND_ADDRO, 2);
            System.Buffer.BlockCopy(_MF_LCDATA.LS_C2_ADDR, _MF_LCDATA.LS_C2_ADDRO, _MF_LCDATA.LS_NEW_COND_ADDR, _MF_LCDATA.LS_NEW_COND_ADDRO + 2, 2);
            System.Buffer.BlockCopy(_MF_LCDATA.LS_FACILITY_ADDR, _MF_LCDATA.LS_FACILITY_ADDRO, _MF_LCDATA.LS_NEW_COND_ADDR, _MF_LCDATA.LS_NEW_COND_ADDRO + 5, 3);
            // Byte 4 is 64 plus 8 times the severity, plus 1 when control differs from the
            // two-byte literal at offset 4. For example, severity 3 gives 88 when control matches
            // and 89 when it does not.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.LS_CONTROL_ADDR, _MF_LCDATA.LS_CONTROL_ADDRO, _MF_LITBLOCK, 4, 2) == 0))
            {
                // Severity is read as a signed big-endian 16-bit value, so bytes 0x00 0x02 give 2.
                // Any value outside 0 to 4 matches no case and leaves byte 4 as it was.
                switch ((((sbyte)_MF_LCDATA._MF_LINK_Severity[_MF_LCDATA._MF_LNKO_Severity]) << 8) + _MF_LCDATA._MF_LINK_Severity[_MF_LCDATA._MF_LNKO_Severity + 1])
                {
                    case 0:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 64;
                        break;
                    case 1:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 72;
                        break;
                    case 2:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 80;
                        break;
                    case 3:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 88;
                        break;
                    case 4:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 96;
                        break;
                }
            }
            else
            {
                switch ((((sbyte)_MF_LCDATA._MF_LINK_Severity[_MF_LCDATA._MF_LNKO_Severity]) << 8) + _MF_LCDATA._MF_LINK_Severity[_MF_LCDATA._MF_LNKO_Severity + 1])
                {
                    case 0:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 65;
                        break;
                    case 1:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 73;
                        break;
                    case 2:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 81;
                        break;
                    case 3:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 89;
                        break;
                    case 4:
                        _MF_LCDATA.LS_NEW_COND_ADDR[_MF_LCDATA.LS_NEW_COND_ADDRO + 4] = 97;
                        break;
                }
            }
            // The four isInfo bytes fill offsets 8 to 11, completing the 12-byte token.
            System.Buffer.BlockCopy(_MF_LCDATA.LS_ISINFO_ADDR, _MF_LCDATA.LS_ISINFO_ADDRO, _MF_LCDATA.LS_NEW_COND_ADDR, _MF_LCDATA.LS_NEW_COND_ADDRO + 8, 4);
        }
        
        /// <summary>
        /// Runs first. It asks CGPIINFO for the class ID and enables codeset conversion for class
        /// 3. It then clears the feedback code and checks the inputs in order: Case, then control,
        /// then severity, then each facility character. The first check that fails writes a
        /// feedback code and ends the checks.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_ADDR = this._MF_WSBLOCK;
            this.LS_CODESETS_SUPPORTED = 0;
            this.LS_CLASS_ID = 2;
            // CGPIINFO receives the class ID through this 2-byte buffer, stored by
            // Comp5.Store16bit, and may overwrite it. The value is read back right after the call.
            byte[] classIdBuffer = new byte[2];
            Comp5.Store16bit((short)this.LS_CLASS_ID, classIdBuffer, 0);
            // The CGPIINFO result lands in L_CODESET and stays there unless a later CODESET call
            // overwrites it.
            this.L_CODESET = ((CGPIINFO)((this._MF_CIPTR_4 != null) ? this._MF_CIPTR_4 : (this._MF_CIPTR_4 = global::QuabeVex.COBOL.Program.Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(classIdBuffer, 0, 2, 184664065));
            this.LS_CLASS_ID = ((ushort)(Comp5.Load32bitU(classIdBuffer, 0, 2)));
            // For class 3, conversion is switched on, and the new condition's facility bytes and
            // the facility ID are converted with function code 1 before validation reads them.
            if ((this.LS_CLASS_ID == 3))
            {
                this.LS_CODESETS_SUPPORTED = 1;
                this.LS_FUNCTION_RESULT = 1;
                Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 0, 4);
                this.L_CODESET = ((global::QuabeVex.COBOL.FileHandler.CODESET)((this._MF_CIPTR_5 != null) ? this._MF_CIPTR_5 : (this._MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.LS_FUNCTION_RESULT, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA.LS_NEW_COND_ADDR, _MF_LCDATA.LS_NEW_COND_ADDRO + 5, 3, -1207959552));
                this.LS_FUNCTION_RESULT = 1;
                Alphanumeric.CopyBlock(_MF_ADDR, 16, _MF_LITBLOCK, 0, 4);
                this.L_CODESET = ((global::QuabeVex.COBOL.FileHandler.CODESET)((this._MF_CIPTR_6 != null) ? this._MF_CIPTR_6 : (this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref this.LS_FUNCTION_RESULT, new Reference(_MF_ADDR, 16, 4, 168345603), new Reference(_MF_LCDATA.LS_FACILITY_ADDR, _MF_LCDATA.LS_FACILITY_ADDRO, 3, -1207959552));
            }
            // The feedback code starts as 12 zero bytes. Any failing check below overwrites it,
            // and _CEENCOD builds the token only while it still matches the all-same literal.
            Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
            // A Case other than the two-byte literal at offset 6 produces feedback built from the
            // literals at offsets 8, 10 and 12, with byte 4 set to 89.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_Case, _MF_LCDATA._MF_LNKO_Case, _MF_LITBLOCK, 6, 2) != 0))
            {
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 10, 2);
                // In every failure branch, bytes 5 to 7 come from the literal at offset 12 and
                // byte 4 is set directly. Byte 4 is 89 for a bad Case, control or severity and 73
                // for a bad facility character.
                System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
            }
            else
            {
                // Control must equal the literal at offset 4 or the literal at offset 6. Otherwise
                // the feedback takes the literal at offset 15 for bytes 2-3.
                if (((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.LS_CONTROL_ADDR, _MF_LCDATA.LS_CONTROL_ADDRO, _MF_LITBLOCK, 4, 2) == 0) 
                            || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.LS_CONTROL_ADDR, _MF_LCDATA.LS_CONTROL_ADDRO, _MF_LITBLOCK, 6, 2) == 0)))
                {
                    // Severity must equal one of five two-byte literals, at offsets 4, 6, 17, 8 or
                    // 19. Otherwise the else branch writes feedback using the literal at offset
                    // 21.
                    if (((((((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_Severity, _MF_LCDATA._MF_LNKO_Severity, _MF_LITBLOCK, 4, 2) == 0) 
                                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_Severity, _MF_LCDATA._MF_LNKO_Severity, _MF_LITBLOCK, 6, 2) == 0)) 
                                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_Severity, _MF_LCDATA._MF_LNKO_Severity, _MF_LITBLOCK, 17, 2) == 0)) 
                                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_Severity, _MF_LCDATA._MF_LNKO_Severity, _MF_LITBLOCK, 8, 2) == 0)) 
                                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_Severity, _MF_LCDATA._MF_LNKO_Severity, _MF_LITBLOCK, 19, 2) == 0))))
                    {
                        // Checks facility positions 1 to 3, and each byte must pass
                        // IsAlphaUpperOrLowerE or lie in 240 through 249. The counter stops at 4,
                        // so the modulo 10 never wraps.
                        REFMOD_00003317 = 1;
                        for (; ; )
                        {
                            if ((REFMOD_00003317 > 3))
                            {
                                break;
                            }
                            int position = REFMOD_00003317 - 1;
                            if (!(Alphanumeric.IsAlphaUpperOrLowerE(_MF_LCDATA.LS_FACILITY_ADDR, _MF_LCDATA.LS_FACILITY_ADDRO + position, 1) 
                                        || ((_MF_LCDATA.LS_FACILITY_ADDR[_MF_LCDATA.LS_FACILITY_ADDRO + position] >= 240) 
                                        && (_MF_LCDATA.LS_FACILITY_ADDR[_MF_LCDATA.LS_FACILITY_ADDRO + position] <= 249))))
                            {
                                // The first failing position writes feedback with the literals at
                                // offsets 6, 23 and 12 and byte 4 set to 73, then stops the scan.
                                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 6, 2);
                                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 23, 2);
                                System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                                _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 73;
                                break;
                            }
                            REFMOD_00003317 = (byte)((REFMOD_00003317 + 1) % 10);
                        }
                    }
                    else
                    {
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 21, 2);
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
                    }
                }
                else
                {
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
                    Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                    _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
                }
            }
        }
        
        /// <summary>
        /// Entry point: binds the nine arguments, runs the three steps in order and returns
        /// L_CODESET. ProgramEnter and ProgramExit bracket the work, and the finally block makes
        /// the exit run even when a step throws.
        /// </summary>
        [global::QuabeVex.COBOL.Info.CallableAttribute()]
        public int _CEENCOD(Reference c1, Reference c2, Reference Case, Reference Severity, Reference control, Reference facilityId, Reference isInfo, Reference newCondition, Reference FC)
        {
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                _MF_INITDAT_000000A9(ref _MF_LCDATA);
                Reference parameter;
                parameter = c1;
                _MF_LCDATA.LS_C1_ADDR = parameter.Bytes;
                _MF_LCDATA.LS_C1_ADDRO = parameter.Index;
                parameter = c2;
                _MF_LCDATA.LS_C2_ADDR = parameter.Bytes;
                _MF_LCDATA.LS_C2_ADDRO = parameter.Index;
                parameter = Case;
                _MF_LCDATA._MF_LINK_Case = parameter.Bytes;
                _MF_LCDATA._MF_LNKO_Case = parameter.Index;
                parameter = Severity;
                _MF_LCDATA._MF_LINK_Severity = parameter.Bytes;
                _MF_LCDATA._MF_LNKO_Severity = parameter.Index;
                parameter = control;
                _MF_LCDATA.LS_CONTROL_ADDR = parameter.Bytes;
                _MF_LCDATA.LS_CONTROL_ADDRO = parameter.Index;
                parameter = facilityId;
                _MF_LCDATA.LS_FACILITY_ADDR = parameter.Bytes;
                _MF_LCDATA.LS_FACILITY_ADDRO = parameter.Index;
                parameter = isInfo;
                _MF_LCDATA.LS_ISINFO_ADDR = parameter.Bytes;
                _MF_LCDATA.LS_ISINFO_ADDRO = parameter.Index;
                parameter = newCondition;
                _MF_LCDATA.LS_NEW_COND_ADDR = parameter.Bytes;
                _MF_LCDATA.LS_NEW_COND_ADDRO = parameter.Index;
                parameter = FC;
                _MF_LCDATA._MF_LINK_FC = parameter.Bytes;
                _MF_LCDATA._MF_LNKO_FC = parameter.Index;
                byte[] _MF_ADDR = this._MF_WSBLOCK;
                // With no feedback argument, the feedback code is written into working storage
                // from offset 0. That area holds the 12 bytes needed without reaching the CODESET
                // slot at 16.
                if ((_MF_LCDATA._MF_LINK_FC == null))
                {
                    _MF_LCDATA._MF_LINK_FC = _MF_ADDR;
                    _MF_LCDATA._MF_LNKO_FC = 0;
                }
                _MF_PERFORM_169_0(ref _MF_LCDATA);
                // CompareAlphaToAllAlpha repeats the single literal byte at offset 25 across all
                // 12 feedback bytes and returns 0 only if every byte matches.
                if ((Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 25, 12, 1) == 0))
                {
                    _MF_PERFORM_169_1(ref _MF_LCDATA);
                }
                // Runs whether or not the token was built, so any conversion done in the first
                // step is always followed by the second CODESET pass.
                _MF_PERFORM_169_2(ref _MF_LCDATA);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD);
            }
            return this.L_CODESET;
        }
        
        /// <summary>
        /// True only when _MF_PERFORM_169_0 saw class 3 from CGPIINFO during this call or an
        /// earlier one.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private bool parentisascii_00003529()
        {
            return (1 == this.LS_CODESETS_SUPPORTED);
        }
        
        /// <summary>
        /// Resets the counters and flags only on the first call after construction or cancel, but
        /// rebinds the named external data area on every call.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if ((this._MF_FIRST_TIME_1 == 0))
            {
                this._MF_FIRST_TIME_1 = 1;
                this.REFMOD_00003317 = 0;
                this.LS_CLASS_ID = 0;
                this.LS_FUNCTION_RESULT = 0;
                this.LS_CODESETS_SUPPORTED = 0;
                this.L_CODESET = 0;
            }
            Reference externalData = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
            _MF_LCDATA.LS_EXTERNAL = externalData.Bytes;
            _MF_LCDATA.LS_EXTERNALO = externalData.Index;
        }
        
        /// <summary>
        /// Clearing the flag makes the next call rerun the first-time reset of the fields.
        /// </summary>
        public void _MF_CANCEL()
        {
            //   Cancel program if invoked dynamically
            if ((this._MF_FIRST_TIME_1 != 0))
            {
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        /// <summary>
        /// Working storage is allocated once per instance here, and _MF_CANCEL does not clear it.
        /// </summary>
        public CEENCOD()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[24];
        }
    }
}
