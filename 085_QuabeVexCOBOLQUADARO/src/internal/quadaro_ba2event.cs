/*
 * Exposes two callable entry points that both run _MF_PERFORM_1261562_1, each with its own
 * selector value and a fresh per-call data struct. Each entry brackets its work with
 * Control.ProgramEnter and ProgramExit, prepares the struct through _MF_INITDAT_00133FFA and
 * returns the struct's _MF_RETTEMP. Some instance state survives between calls: the first-time
 * flag and the current fixture and test-case references. Those references are reset to null only
 * on the first call after construction or after _MF_CANCEL. The many small bool helpers each
 * compare one byte at a fixed offset of a byte array with a fixed value.
 */
using System;

using System.Runtime.InteropServices;

using System.Diagnostics;

using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.Info;

using QuabeVex.COBOL.RuntimeServices;
using CallableAttribute = QuabeVex.COBOL.Info.CallableAttribute;
using CharsetAttribute = QuabeVex.COBOL.Info.CharsetAttribute;



namespace QuabeVex.COBOL.QUADARO.@internal {

    [SettingsAttribute(49155, 7172, 0)]

    [CallableAttribute]

    [CharsetAttribute("ASCII")]

    public partial class quadaro_ba2event: QuabeVex.COBOL.Program.IObjectControl {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]

        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL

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

        /// <summary>
        /// Kept across calls on the same instance; the first-time block of _MF_INITDAT_00133FFA
        /// sets this and currentTestCase to null.
        /// </summary>
        private QuabeVex.COBOL.QUADARO.Ide.MFUTestFixture

          currentFixture_001435C8 ;



        private QuabeVex.COBOL.QUADARO.Ide.IMFUTestCase

          currentTestCase_0014363C ;



        /// <summary>
        /// Entry that forwards one test-run event. It stores the arguments in per-call locals, then
        /// runs the same routine as quadaro_ba_getevlenmax with a different first argument. The
        /// result is whatever that routine leaves in _MF_RETTEMP.
        /// </summary>
        [CallableAttribute]

        public long bkx(uint eventId, 

            uint eventlen, 

            QuabeVex.COBOL.QUADARO.Ide.IMFUEvents eventDispatch, 

            QuabeVex.COBOL.Program.Reference e, 

            int eventBufferSize /* RETURNING _MF_RETTEMP */)

        {

            // A new struct per call keeps one call's arguments and result apart from another's,
            // even on the same instance.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();

            // ProgramExit sits in the finally, so it runs even if initialization or the performed
            // routine throws. In that case the exception propagates and no value is returned.
            QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try {

                // Runs the first-time reset and binds cmj/cmk to the external data before the
                // event arguments are copied in.
                _MF_INITDAT_00133FFA(ref _MF_LCDATA);

                Reference _MF_ADDR_e = e;

// Only the Reference's Bytes array and Index are kept, as the cml/cmm pair, so the routine works
// from an array and an offset.
_MF_LCDATA.cml = _MF_ADDR_e.Bytes; _MF_LCDATA.cmm = _MF_ADDR_e.Index;

                _MF_LCDATA.eventId = eventId; 

                _MF_LCDATA.eventlen = eventlen;

                _MF_LCDATA.eventDispatch = eventDispatch;

                _MF_LCDATA.eventBufferSize = eventBufferSize;

                // Passed by ref so the routine's writes, including _MF_RETTEMP, land in this
                // local; a by-value copy would leave the returned value at zero.
                _MF_PERFORM_1261562_1(65538, ref _MF_LCDATA);

            }

            finally {

                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR);

            }

            return _MF_LCDATA._MF_RETTEMP;

        }



        [CallableAttribute]

        public long quadaro_ba_getevlenmax (

            /* RETURNING _MF_RETTEMP */)

        {

            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();

            QuabeVex.COBOL.Program.RunUnitThread _MF_RUTHR = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try {

                _MF_INITDAT_00133FFA(ref _MF_LCDATA);

                // With no event buffer, cml is null and cmm is zero. eventId, eventlen,
                // eventDispatch and eventBufferSize keep the new struct's zero and null defaults.
                _MF_LCDATA.cml = null; _MF_LCDATA.cmm = 0;

                _MF_PERFORM_1261562_1(1, ref _MF_LCDATA);

            }

            finally {

                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUTHR);

            }

            return _MF_LCDATA._MF_RETTEMP;

        }



        /// <summary>
        /// Each helper from here reads one byte at _MF_ADDO plus a fixed offset and compares it
        /// with a fixed value. _MF_ADDR must be non-null and long enough for that index, or the
        /// array access throws. Example: bky with _MF_ADDO 10 reads index 2908.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bky (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 2898] == (byte)56;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bkz (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3] == (byte)121;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bla (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 981] == (byte)85;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blb (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 981] == (byte)87;

        }



        /// <summary>
        /// Accepts either of two values at offset 908; the second comparison runs only when the
        /// first fails.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blc (byte[] _MF_ADDR, int _MF_ADDO) {

            bool b0 = _MF_ADDR[_MF_ADDO + 908] == (byte)121;

                if (!b0) {

                b0 = _MF_ADDR[_MF_ADDO + 908] == (byte)89;

                }

            return b0;

        }



        /// <summary>
        /// bld through blj all read offset 3339 with distinct values, so for a given byte at most
        /// one of them returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bld (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3339] == (byte)110;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool ble (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3339] == (byte)109;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blf (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3339] == (byte)78;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blg (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3339] == (byte)77;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blh (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3339] == (byte)74;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bli (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3339] == (byte)106;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blj (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3339] == (byte)80;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blk (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 3495] == (byte)68;

        }



        /// <summary>
        /// bll through blp read offset 98 with distinct values, so at most one of them is true at a
        /// time.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bll (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 98] == (byte)49;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blm (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 98] == (byte)50;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bln (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 98] == (byte)83;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blo (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 98] == (byte)87;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blp (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 98] == (byte)67;

        }



        /// <summary>
        /// blq through blv test offset 18 against six consecutive values, and blw through bmc test
        /// offset 19 against seven, so within each group at most one returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blq (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 18] == (byte)49;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blr (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 18] == (byte)50;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bls (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 18] == (byte)51;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blt (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 18] == (byte)52;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blu (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 18] == (byte)53;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blv (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 18] == (byte)54;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blw (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 19] == (byte)49;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blx (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 19] == (byte)50;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bly (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 19] == (byte)51;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool blz (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 19] == (byte)52;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bma (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 19] == (byte)53;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bmb (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 19] == (byte)54;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bmc (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 19] == (byte)55;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bmd (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 472] == (byte)56;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private bool bme (byte[] _MF_ADDR, int _MF_ADDO) {

            return _MF_ADDR[_MF_ADDO + 18] == (byte)49;

        }



        [global::System.Runtime.CompilerServices.SpecialName()]

        private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {

            // Runs once per instance until _MF_CANCEL clears the flag. Because the flag is set
            // here, later calls keep whatever fixture and test case the routine stored.
            if (_MF_FIRST_TIME_1 == 0)                {

                _MF_FIRST_TIME_1 = 1;

                currentFixture_001435C8  = null;

                currentTestCase_0014363C  = null;

            }

            // Looked up on every call, not only the first; the returned Reference's Bytes and
            // Index become the cmj/cmk pair.
            QuabeVex.COBOL.Program.Reference _MF_ADDR_MFU_005_TEST_005_RESULTS = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);

_MF_LCDATA.cmj = _MF_ADDR_MFU_005_TEST_005_RESULTS.Bytes; _MF_LCDATA.cmk = _MF_ADDR_MFU_005_TEST_005_RESULTS.Index;

            // cmn starts null on each call, and cmo is not set here, so it keeps the struct
            // default of zero.
            _MF_LCDATA.cmn = null; 

        }



        /// <summary>
        /// LayoutKind.Auto lets the runtime choose the field order, so these fields must be used by
        /// name, never by memory position. The byte-array fields pair with the int that follows
        /// each one: cmj/cmk, cml/cmm and cmn/cmo.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]

        private struct _MF_LCTYPE_1

        {

            public byte[] cmj ;

public int cmk ;

public byte[] cml ;

public int cmm ;

public uint eventId;

public uint eventlen;

public QuabeVex.COBOL.QUADARO.Ide.IMFUEvents eventDispatch;

public int eventBufferSize;

public byte[] cmn ;

public int cmo ;

public long _MF_RETTEMP;

}



        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]

        private static readonly byte[] _MF_LITBLOCK;



        /// <summary>
        /// Resets only the flag; the fixture and test-case references stay until the next entry
        /// call nulls them during initialization.
        /// </summary>
        public void _MF_CANCEL() {

            _MF_FIRST_TIME_1 = 0;

        }



        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]

        private int _MF_FIRST_TIME_1;

/// <summary>
/// Starts with the flag at zero so the first call on a new instance runs the first-time block.
/// </summary>
public quadaro_ba2event() {

          _MF_FIRST_TIME_1 = 0;

        }

    }

}
